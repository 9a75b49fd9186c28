/*
 * Holds a client's id, secret and token with a permission flag set, and turns that flag set into
 * one scope string whose parts always follow a fixed order.
 */
using System.Collections.Generic;
using System.Security;

namespace App {
    internal sealed class ClientCredentials {
        public string ClientId { get; internal set; }
        internal SecureString ClientSecret { get; set; }
        public OAuthToken Token { get; set; }
        public Talnelia.Bim360.Forge.Dto.Credentials.PermissionScope Permissions { get; internal set; }
        public Talnelia.Bim360.Forge.Dto.Credentials.AuthenticationType AuthType { get; internal set; }
        /// <summary>
        /// Shares storage with Permissions, so setting either one changes both.
        /// </summary>
        public Talnelia.Bim360.Forge.Dto.Credentials.PermissionScope Scope { get => Permissions; internal set => Permissions = value; }
        public string GetScope() => BuildScopeString();
        /// <summary>
        /// Each flag set in Permissions adds its fixed strings in the order checked below, and
        /// AccountAdmin adds two. With ViewData and Write set, the result holds the first two
        /// strings. With no matching flag, joining the empty list yields "".
        /// </summary>
        public string BuildScopeString() {
            List<string> scopes = new List<string> ( );
            Check ( Talnelia.Bim360.Forge.Dto.Credentials.PermissionScope.ViewData, "\u0064\u0061\u0074\u0061\u003a\u0072\u0065\u0061\u0064" );
            Check ( Talnelia.Bim360.Forge.Dto.Credentials.PermissionScope.Write, "\u0064\u0061\u0074\u0061\u003a\u0077\u0072\u0069\u0074\u0065" );
            Check ( Talnelia.Bim360.Forge.Dto.Credentials.PermissionScope.AccountAdmin, "\u0061\u0063\u0063\u006f\u0075\u006e\u0074\u003a\u0072\u0065\u0061\u0064" );
            Check ( Talnelia.Bim360.Forge.Dto.Credentials.PermissionScope.AccountAdmin, "\u0061\u0063\u0063\u006f\u0075\u006e\u0074\u003a\u0077\u0072\u0069\u0074\u0065" );
            return string.Join ( "\u0020", scopes );
            void Check ( Talnelia.Bim360.Forge.Dto.Credentials.PermissionScope p, string scopeValue ) {
                if ( this.Permissions.HasFlag ( p ) ) {
                    scopes.Add ( scopeValue );
                }
            }
        }
    }
}
