/*
 * Vault server, vault name and credentials. All of these start as empty strings, and Windows
 * authentication is off unless it is set.
 */
using System;

namespace Talnelia._360Sync.Platform
{
    public class VaultConnectionSettings
    {
        public string Server { get; set; }

        public string VaultName { get; set; }

        public String UserName { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Not set in the constructor, so it stays false by default.
        /// </summary>
        public Boolean UseWindowsAuthentication { get; set; }

        public VaultConnectionSettings()
        {
            Server = "";
            VaultName = "";
            UserName = "";
            Password = "";
        }
    }
}
