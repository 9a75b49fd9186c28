/*
 * Holds a token's type, secret values and expiry, filled either from a JSON response or from a
 * service token object; IsValid then compares the stored expiry with the local clock.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Web.Script.Serialization;

namespace App {
    internal sealed class OAuthToken {
        internal void LoadFromJson ( string json ) {
            // The fields below are read from this dictionary under fixed key names.
            Dictionary<string, object> deserialized = new JavaScriptSerializer ( ).Deserialize<Dictionary<string, object>> ( json );
            this.TokenType = HttpExtensions.GetValue<string> ( deserialized, "\u0074\u006f\u006b\u0065\u006e\u005f\u0074\u0079\u0070\u0065" );
            this.AccessToken = StringExtensions.ToSecureString ( HttpExtensions.GetValue<string> ( deserialized, "\u0061\u0063\u0063\u0065\u0073\u0073\u005f\u0074\u006f\u006b\u0065\u006e" ) );
            var nowUtc = DateTime.Now;
            // Expiry is set 30 seconds before the reported lifetime ends, so IsValid turns false
            // early. A lifetime of 3600 gives now plus 3570 seconds, and a lifetime of 30 or less
            // makes the token invalid at once.
            ExpiresAt = nowUtc.AddSeconds ( HttpExtensions.GetValue<int> ( deserialized, "\u0065\u0078\u0070\u0069\u0072\u0065\u0073\u005f\u0069\u006e" ) - 30 );
            // Without this entry, the existing RefreshToken is kept, not cleared.
            if ( deserialized.ContainsKey ( "\u0072\u0065\u0066\u0072\u0065\u0073\u0068\u005f\u0074\u006f\u006b\u0065\u006e" ) ) {
                this.RefreshToken = StringExtensions.ToSecureString ( HttpExtensions.GetValue<string> ( deserialized, "\u0072\u0065\u0066\u0072\u0065\u0073\u0068\u005f\u0074\u006f\u006b\u0065\u006e" ) );
            }
        }
        internal void LoadFromServiceToken ( Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.AuthorizationToken token ) {
            this.AccessToken = StringExtensions.ToSecureString ( token.AccessToken );
            this.TokenType = token.TokenType;
            var nowUtc = DateTime.Now;
            // Uses the same 30-second margin as LoadFromJson.
            ExpiresAt = nowUtc.AddSeconds ( token.ExpiresIn - 30 );
            // An empty or null refresh token leaves the stored one in place.
            if ( !string.IsNullOrEmpty ( token.RefreshToken ) ) {
                this.RefreshToken = StringExtensions.ToSecureString ( token.RefreshToken );
            }
        }
        public bool IsValid ( ) {
            return this.ExpiresAt > DateTime.Now;
        }
        public string TokenType { get; set; }
        public DateTime ExpiresAt { get; set; }
        public SecureString AccessToken { get; set; }
        public SecureString RefreshToken { get; set; }
    }
}
