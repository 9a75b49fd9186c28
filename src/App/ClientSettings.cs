/*
 * Groups the logger, server location, credentials, callbacks and flags that configure a client
 * into one settings object.
 */
using Talnelia.Bim360.Forge;
using Talnelia.Util.Logging;
using System;

namespace App {
    internal sealed class ClientSettings {
        public Logger Logger { get; internal set; }
        public ServerLocation ServerLocation { get; internal set; }
        public ClientCredentials Credentials { get; internal set; }
        public Func<bool> RefreshAuthenticationToken { get; internal set; }
        public string ExecuteAsUserId { get; internal set; }
        public bool ThrowExceptions { get; set; }
        /// <summary>
        /// Reads and writes the same value as ThrowExceptions.
        /// </summary>
        public bool RethrowExceptions { get => ThrowExceptions; set => ThrowExceptions = value; }
        public bool RecordOutboundConversations { get; set; }
        public Func<bool> CancelCheck { get; set; }
        /// <summary>
        /// Stores nothing of its own; it reads and writes ExecuteAsUserId.
        /// </summary>
        public string AccessToken { get => ExecuteAsUserId; set => ExecuteAsUserId = value; }
    }
}
