/*
 * Keeps refresh tokens, keyed by user id and application id, in an XML file in the program's user
 * data folder. Load reads that file, or starts empty, and ensures the token list is not null.
 * GetRefreshToken and SaveRefreshToken then look entries up case-insensitively, and every save
 * rewrites the whole file. Stored and returned tokens both pass through
 * Program.BuildConnectionString with switches read from the embedded data table.
 */
using Talnelia._360Sync.Platform.Extension;
using App;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Talnelia._360Sync.Platform
{
    /// <summary>
    /// Create instances through Load: the constructor leaves ApplicationRefreshTokens null, and
    /// lookups or saves on such an instance would then throw.
    /// </summary>
    public class UserConnectionData
    {
        public UserConnectionData()
        {
        }

        private static string FileName => Path.Combine(Program.UserDataPath, "360Sync.UserConnectionData");

        private List<ApplicationRefreshToken> applicationRefreshTokens;
        public List<ApplicationRefreshToken> ApplicationRefreshTokens
        {
            get => applicationRefreshTokens;
            set => applicationRefreshTokens = value;
        }

        internal string GetRefreshToken(string userId, string applicationId)
        {
            var tokenContainer = FindRefreshToken(userId, applicationId);
            if (tokenContainer == null)
                return null;

            // A missing entry gives null, but an entry whose token is null is passed on as an
            // empty string.
            return Program.BuildConnectionString(tokenContainer.RefreshToken ?? "", EmbeddedDataReader.ReadInt32(12020) != 0, EmbeddedDataReader.ReadInt32(12024) != 0);
        }

        internal void SaveRefreshToken(string userId, string applicationId, string refreshToken)
        {
            // An existing pair is updated in place, so saving twice for the same user and
            // application does not add a second entry.
            var tokenContainer = FindRefreshToken(userId, applicationId);
            if (tokenContainer == null)
            {
                tokenContainer = new ApplicationRefreshToken();
                tokenContainer.UserId = userId;
                tokenContainer.ApplicationId = applicationId;
                ApplicationRefreshTokens.Add(tokenContainer);
            }
            tokenContainer.RefreshToken = Program.BuildConnectionString(refreshToken, EmbeddedDataReader.ReadInt32(12028) != 0, EmbeddedDataReader.ReadInt32(12032) != 0);
            SaveConnectionData();
        }

        private ApplicationRefreshToken FindRefreshToken(string userId, string applicationId)
        {
            // userId and applicationId must not be null, since Equals is called on them; the first
            // case-insensitive match wins.
            return ApplicationRefreshTokens.FirstOrDefault(x => userId.Equals(x.UserId, StringComparison.OrdinalIgnoreCase) && applicationId.Equals(x.ApplicationId, StringComparison.OrdinalIgnoreCase));
        }

        private void SaveConnectionData()
        {
            // Serializes this whole object and overwrites the file, so each save writes the
            // complete current list.
            File.WriteAllText(FileName, XmlExtensions.ToXml(this));
        }
        internal static UserConnectionData Load()
        {
            var tokenContainer = XmlExtensions.FromXml<UserConnectionData>(FileName, EmbeddedDataReader.ReadInt32(12036) != 0, EmbeddedDataReader.ReadInt32(12040) != 0);
            if (tokenContainer == null)
                tokenContainer = new UserConnectionData();
            // Also covers a file that deserializes without a token list.
            tokenContainer.ApplicationRefreshTokens = tokenContainer.ApplicationRefreshTokens ?? new List<ApplicationRefreshToken>();
            return tokenContainer;
        }
    }

    public class ApplicationRefreshToken
    {
        private string _UserId;
        private string _ApplicationId;
        private string _RefreshToken;       

        public ApplicationRefreshToken()
        {
        }
        public string UserId
        {
            get => _UserId;
            set => _UserId = value;
        }
        public string ApplicationId
        {
            get => _ApplicationId;
            set => _ApplicationId = value;
        }
        public string RefreshToken
        {
            get => _RefreshToken;
            set => _RefreshToken = value;
        }
    }
}
