/*
 * Sends credential requests to one shared endpoint string and returns the response text. Each
 * method fills a format string with the client ID, the client secret and one grant value (scope,
 * refresh token, or authorization code plus callback URL), builds a request with that body and
 * writes the same body through WriteBodyAndReadResponse.
 */
namespace App {
  static class ForgeRequestHelper {
    internal static string GetText(string clientId, string clientSecret, string scope) {
      var body = Slot6.Format(EmbeddedStringReader.ReadString(276417), clientId, clientSecret, scope);
      // The body is passed both to CreateRequest and to WriteBodyAndReadResponse; this is the only
      // method that gives CreateRequest a non-null fourth argument.
      var response = HttpHelper.WriteBodyAndReadResponse(HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140704), EmbeddedStringReader.ReadString(276561), null, EmbeddedStringReader.ReadString(136140), EmbeddedStringReader.ReadString(267324), body), body);
      return response;
    }
    internal static string GetTextWithKey(string clientId, string clientSecret, string refreshToken) { var body = Slot6.Format(EmbeddedStringReader.ReadString(276622), clientId, clientSecret, refreshToken); var response = HttpHelper.WriteBodyAndReadResponse(HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140704), EmbeddedStringReader.ReadString(276772), null, null, EmbeddedStringReader.ReadString(267324), body), body); return response; }
    /// <summary>
    /// With four values, the arguments go into an object array whose length and slot indexes are
    /// read from embedded data, and ConstantHolder1042.Format is used instead of Slot6.Format.
    /// </summary>
    internal static string PostText(string clientId, string clientSecret, string authorizationCode, string callbackUrl) { var format = EmbeddedStringReader.ReadString(276833); var values = ObjectArrayFactory.CreateObjectArray(EmbeddedDataReader.ReadInt32(73532)); values[EmbeddedDataReader.ReadInt32(73536)] = clientId; values[EmbeddedDataReader.ReadInt32(73540)] = clientSecret; values[EmbeddedDataReader.ReadInt32(73544)] = authorizationCode; values[EmbeddedDataReader.ReadInt32(73548)] = callbackUrl; var body = ConstantHolder1042.Format(format, values); var response = HttpHelper.WriteBodyAndReadResponse(HttpHelper.CreateRequest(EmbeddedStringReader.ReadString(140704), EmbeddedStringReader.ReadString(277009), null, null, EmbeddedStringReader.ReadString(267324), body), body); return response; }
  }
}
