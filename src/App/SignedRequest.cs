/*
 * Holds the credentials and request fields for a signed HTTP call, and Execute builds the request
 * body and target URL from them. The constructor copies six values from an ILoginRequest through
 * setter helpers. Execute then reads those stored values back, adds a timestamp and an MD5-based
 * signature, and stores the finished body and URL on the same instance, so the credentials must be
 * set before Execute runs.
 */
namespace App {
internal sealed class SignedRequest : Md5Helper, IHttpRequest {
    private string loginName;
    private string httpMethod;
    private string password;
    private string companyId;
    private string apiKey;
    private string apiSecret;
    private string fullUrl;
    private string postBody;
    private string authorizationToken;
    public SignedRequest() {

    }
    /// <summary>
    /// Each line reads one value from the credentials and writes it into this instance through a
    /// helper.
    /// </summary>
    public SignedRequest(ILoginRequest credentials) {
    InstanceHolder1310.Invoke(this, StateHolder58.Call(credentials));
    Fallow.Invoke(this, SettingHolder.Call(credentials));
    SingletonHolder0042.Invoke(this, CredentialHolder72.Call(credentials));
    SingletonHolder0633.Invoke(this, InstanceHolder25.Call(credentials));
    ServiceHolder128.Invoke(this, SingletonHolder64.Call(credentials));
    AssignmentHolder74.Invoke(this, ProtectedSlotHolder056.Call(credentials));

    }
    public string LoginName
    {
        get { return loginName; }
        set { loginName = value; }
    }
    public string HttpMethod
    {
        get { return httpMethod; }
        set { httpMethod = value; }
    }
    public string Password
    {
        get { return password; }
        set { password = value; }
    }
    public string CompanyId
    {
        get { return companyId; }
        set { companyId = value; }
    }
    public string ApiKey
    {
        get { return apiKey; }
        set { apiKey = value; }
    }
    public string ApiSecret
    {
        get { return apiSecret; }
        set { apiSecret = value; }
    }
    public string FullUrl
    {
        get { return fullUrl; }
        set { fullUrl = value; }
    }
    public string PostBody
    {
        get { return postBody; }
        set { postBody = value; }
    }
    public string AuthorizationToken
    {
        get { return authorizationToken; }
        set { authorizationToken = value; }
    }
    /// <summary>
    /// Each read calls DaysUntilExpiry again and converts the int result to a string.
    /// </summary>
    public static string Timestamp
    {
        get
        {
            int seconds = Md5Helper.DaysUntilExpiry();
            return IntToStringConverter.Invoke(ref seconds);
        }
    }
    public void Execute(string path, string body, string method, bool appendFirstOption = true, bool appendSecondOption = true) {
    InstanceHolder573.Invoke(this, method);
    // The body parameter is reset to empty, so the request body comes only from the values
    // appended below.
    body = "";
    // Each step passes the body so far, an embedded key and a value run through Builder to
    // BodyBuilder, whose result becomes the new body.
    body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(278266), Builder.Invoke(InstanceHolder0592.Invoke(this)));
    body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(278289), Builder.Invoke(Holder502.Invoke(this)));
    body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(278075), Builder.Invoke(Bobbin.Invoke(this)));
    body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(277727), Builder.Invoke(ValueHolder19.Invoke(this)));
    body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(277771), Builder.Invoke(Timestamp));
    // Timestamp is read again here for the hash input, apart from its read on the line above.
    body = BodyBuilder.Invoke(body, EmbeddedStringReader.ReadString(277794), Builder.Invoke(Md5Helper.HashConcatenated(ValueHolder19.Invoke(this), SingletonHolder1226.Invoke(this), Timestamp)));
    // Each flag that is true appends its own embedded string to the body through Aurora.
    if (appendFirstOption) {
        body = Aurora.Invoke(body, EmbeddedStringReader.ReadString(278100));
    }
    if (appendSecondOption) {
        body = Aurora.Invoke(body, EmbeddedStringReader.ReadString(278119));
    }
    SingletonHolder0164.Invoke(this, body);
    // The URL is built from the API base, the given path and an embedded suffix.
    SingletonHolder043.Invoke(this, BodyBuilder.Invoke(ApiConstants.ApiUri, path, EmbeddedStringReader.ReadString(278310)));
    }
    }

}
