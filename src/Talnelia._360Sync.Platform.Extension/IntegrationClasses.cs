/*
 * Holds the simple config and connection types that integrations use, plus extension methods that
 * sit between the host and an IIntegration. Connect, CreateConfig, CreateRequirementsConfig, Save
 * and SaveRequirements forward to the integration's own methods. GetData reads a data source's
 * built-in application details from the embedded string and data tables. GetConnection picks a
 * connection object by its exact runtime type. SetForge2LegImpersonation sets a
 * ForgeProjectClient's AccessToken for a user, looking an email address up in one hub or, without
 * a hub id, in the listed projects until one matches.
 */
using App;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using Forge2LegAuthenticationType = Talnelia.Bim360.Forge.Dto.Credentials.AuthenticationType;


namespace Talnelia._360Sync.Platform.Extension
{
    public class IntegrationConfigBase : IIntegrationConfig
    {
        private string _FilePath;
        private string _PluginFile;
        private string _PluginClass;

        public IntegrationConfigBase()
        {
        }

        public string FilePath
        {
            get => _FilePath;
            set => _FilePath = value;
        }

        public string DisplayName
        {
            get => _PluginFile;
            set => _PluginFile = value;
        }

        public string IntegrationType
        {
            get => _PluginClass;
            set => _PluginClass = value;
        }
    }

    /// <summary>
    /// Pairs a connection object with the user id it belongs to, and neither can change after
    /// construction; lookups match on Connection's runtime type, so the object's exact class
    /// decides which GetConnection&lt;T&gt; calls find it.
    /// </summary>
    public class IntegrationConnection : IIntegrationConnection
    {
        private readonly object _Connection;
        private readonly string _UserId;

        public IntegrationConnection(object connection, string userId)
        {
            _Connection = connection;
            _UserId = userId;
        }

        public object Connection
        {
            get => _Connection;
        }

        public string UserId
        {
            get => _UserId;
        }
    }

    public static class IntegrationExtensions
    {
        [Flags]
        public enum Requirements : ulong
        {
            Windows = 0,
            Bim360Field = 1,
            Bim360Glue = 2,
            Bim360HQ = 4,
            Bim360TeamDocs = 8,
            SharePoint = 16,
            Vault = 32,
            Procore = 64,
            Viewpoint = 128,
            Asite = 256,
            Bluebeam = 512
        }

        public static string RequirementDisplayString(this Requirements requirement)
        {
            // Only single named flags get custom text; anything else falls to enum ToString, so
            // Bim360TeamDocs | SharePoint (24) gives Bim360TeamDocs, SharePoint and Windows (0)
            // gives Windows.
            switch (requirement)
            {
                case Requirements.Bim360Field:
                    return "BIM 360 Field";
                case Requirements.Bim360Glue:
                    return "BIM 360 Glue";
                case Requirements.Bim360HQ:
                    return "BIM 360 HQ";
                case Requirements.Bim360TeamDocs:
                    return "BIM 360 Team/Docs";
                case Requirements.Bluebeam:
                    return "Bluebeam Studio Projects";
                default:
                    return requirement.ToString();
            }
        }

        /// <summary>
        /// These five methods are thin aliases for the integration's own calls; Save and
        /// SaveRequirements open an editor rather than writing anything here.
        /// </summary>
        public static void Connect(this IIntegration integration, IIntegrationConnection[] connections)
        {
            integration.SetConnections(connections);
        }

        public static IIntegrationConfig CreateConfig(this IIntegration integration, string configFile)
        {
            return integration.SetConfiguration(configFile);
        }

        public static IIntegrationConfig CreateRequirementsConfig(this IIntegration integration, string configFile)
        {
            return integration.SetPublishModelConfiguration(configFile);
        }

        public static void Save(this IIntegration integration, bool isNew)
        {
            integration.OpenConfigEditor(isNew);
        }

        public static void SaveRequirements(this IIntegration integration, bool isNew)
        {
            integration.OpenPublishModelConfigEditor(isNew);
        }

        /// <summary>The data sources the settings do not provide.</summary>
        internal static IEnumerable<Requirements> GetMissingRequirements(this ApplicationSettings settings)
        {
            // ResolveAll supplies the candidate values, and the query is lazy, so HasRequirement
            // runs again each time the result is enumerated.
            return ServiceLocator.ResolveAll<Requirements>().Where(requirement => settings.HasRequirement(requirement));
        }

        /// <summary>The integration's built-in application for a data source, from its tables (Strings and Data 300000 + 10 × the data source):
        /// Team/Docs and HQ {client id, client secret, permission scope, cached}; Bluebeam and Procore {client id, client secret or null, callback URL}.</summary>
        public static object[] GetData(this IIntegration integration, Requirements dataSource)
        {
            // Each data source owns a block of ten keys: Bim360HQ (4) reads 300040 and 300041, and
            // Procore (64) reads 300640, 300641 and 300642 for its callback URL.
            int key = 300000 + 10 * (int)dataSource;
            SecureString ClientSecret()
            {
                string secret = EmbeddedStringReader.ReadString(key + 1);
                // An empty stored secret means the application has none, so null is returned
                // instead of an empty SecureString.
                return secret.Length == 0 ? null : StringExtensions.ToSecureString(secret);
            }
            switch (dataSource)
            {
                case Requirements.Bim360TeamDocs:
                case Requirements.Bim360HQ:
                    // The scope and cached flag come from the integer table at the same keys as
                    // the id and secret strings, so one key indexes both tables.
                    return new object[] { EmbeddedStringReader.ReadString(key), ClientSecret(), (Talnelia.Bim360.Forge.Dto.Credentials.PermissionScope)EmbeddedDataReader.ReadInt32(key), EmbeddedDataReader.ReadInt32(key + 1) != 0 };
                case Requirements.Bluebeam:
                case Requirements.Procore:
                    return new object[] { EmbeddedStringReader.ReadString(key), ClientSecret(), EmbeddedStringReader.ReadString(key + 2) };
                default:
                    // No built-in application: the table has no entry for this data source.
                    return null;
            }
        }

        public static string GetFileName(this IIntegration integration)
        {
            return Path.GetFileName(integration.FullPath);
        }

        /// <summary>
        /// Returns the icon as BMP-encoded bytes, or null when the integration has no icon. ToArray
        /// works after the bitmap is disposed because Save has already copied the image into the
        /// stream.
        /// </summary>
        internal static byte[] IconBytes(this IIntegration integration)
        {
            if (integration.Icon == null)
            {
                return null;
            }
            using (var ms = new MemoryStream())
            {
                using (var bitmap = integration.Icon.ToBitmap())
                {
                    bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                return ms.ToArray();
            }
        }

        public static T GetConnection<T>(this IEnumerable<IIntegrationConnection> connections, Predicate<T> connectionConditions = null)
        {
            // With no match, a null Connection is cast to T, which gives null when T is a
            // reference type.
            return (T)connections.GetIntegrationConnection(connectionConditions)?.Connection;
        }

        public static IIntegrationConnection GetIntegrationConnection<T>(this IEnumerable<IIntegrationConnection> connections, Predicate<T> connectionConditions = null)
        {
            // DefaultIfEmpty adds a placeholder whose Connection is null, and the next filter
            // drops it, so an empty list or one holding only null connections yields null.
            // Matching is on exact runtime type, so a subclass of T is skipped, and the predicate
            // only sees objects that already passed the type check.
            return connections.DefaultIfEmpty(new IntegrationConnection(null, ""))
                .Where(x => x?.Connection != null)
                .Where(x => x.Connection.GetType() == typeof(T))
                .Where(x => connectionConditions == null || connectionConditions((T)x.Connection))
                .FirstOrDefault();
        }

        public static bool SetForge2LegImpersonation(this ForgeProjectClient connection, string userId, string hubId)
        {
            // Any exception from FindFolder counts as not found; on success the returned profile's
            // Uid becomes the AccessToken.
            bool findEmailInHub(string searchHubId)
            {
                UserProfile2 userResponse = null;
                try
                {
                    userResponse = connection.FindFolder(searchHubId, userId);
                }
                catch (Exception) { }

                if (userResponse != null)
                {
                    connection.AccessToken = userResponse.Uid;
                    return true;
                }
                return false;
            }

            // Only impersonating clients with a user id are changed; in every other case
            // AccessToken is left as it was and false is returned.
            if (connection == null || connection.AuthType != Forge2LegAuthenticationType.Impersonate || string.IsNullOrEmpty(userId))
                return false;

            // A value without @ is used directly as the token; an email address needs a lookup
            // first.
            if (!userId.Contains("@"))
            {
                connection.AccessToken = userId;
                return true;
            }
            else if (!string.IsNullOrEmpty(hubId))
                return findEmailInHub(hubId);
            else
            {
                // Projects are tried in the order GetProjects returns them, stopping at the first
                // hit; if none matches, false is returned and AccessToken is unchanged.
                foreach (var org in connection.GetProjects())
                {
                    if (findEmailInHub(org.Id))
                        return true;
                }
            }
            return false;
        }
    }
}
