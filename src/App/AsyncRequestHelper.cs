/*
 * Builds registration requests from activation data, sends them through the HTTP client from
 * ApiConfig.CreateHttpClient, and reads each reply as a SignedRegistration using the shared
 * ApiConfig.Serializer. FetchAsync sends a ProductActivationRequest the caller has already built
 * and awaits the reply. SubmitRecord builds a RegistrationDetails from an Activation and seven
 * strings, nests a new ProductActivationRequest inside it, and blocks until the reply arrives.
 * Both methods handle the reply the same way: check the response and throw if the check fails,
 * read the body as text, then deserialize it. Every string field filled from caller input goes
 * through EncodeValue first.
 */
namespace App
{
    static class AsyncRequestHelper
    {
        public static async global::System.Threading.Tasks.Task<global::App.SignedRegistration> FetchAsync(global::App.ProductActivationRequest request)
        {
            // Serialization happens before the try block, so a failure here reaches the caller
            // unwrapped, not through WrapException.
            string body = global::App.Mosaic2.Invoke(global::App.ApiConfig.Serializer, request);
            try
            {
                // The body is combined with the same two extra arguments that every send in this
                // document uses. The trailing flag is true when the embedded integer is nonzero.
                global::System.Net.Http.HttpResponseMessage response = await global::App.SingletonHolder0263.Invoke(global::App.InstanceHolder1026.Invoke(global::App.ApiConfig.CreateHttpClient(), global::App.EmbeddedStringReader.ReadString(289522), global::App.Holder05.Call(body, global::App.SingletonHolder373.Call(), global::App.EmbeddedStringReader.ReadString(136140))), global::App.EmbeddedDataReader.ReadInt32(79788) != 0);
                if (!global::App.SingletonHolder842.Invoke(response))
                {
                    // This throw happens inside the try block, so the catch below wraps it like
                    // any transport error.
                    throw global::App.Holder80.Call(global::App.SharedHolder5.Invoke(response));
                }
                string json = global::App.ResultHolder.Invoke(global::App.ReservedAnchor.Invoke(global::App.Valley2.Invoke(response)));
                return global::App.ApiConfig.Serializer.Deserialize<global::App.SignedRegistration>(json);
            }
            catch (global::System.Exception ex)
            {
                // Callers only ever see the exception that WrapException returns, never the
                // original.
                throw global::App.ApiConfig.WrapException(ex);
            }
        }
        public static global::App.SignedRegistration SubmitRecord(global::App.Activation activation, string detail1, string detail2, string detail3, string detail4, string requestValue1, string requestValue2, string requestValue3)
        {
            global::System.Web.Script.Serialization.JavaScriptSerializer serializer = global::App.ApiConfig.Serializer;
            global::App.RegistrationDetails details = new global::App.RegistrationDetails();
            // The first three fields are copied straight from the activation without passing
            // through EncodeValue.
            global::App.InstanceHolder040.Invoke(details, global::App.ActivationReader.Invoke(activation));
            global::App.ServiceHolder088.Invoke(details, global::App.InstanceHolder1025.Invoke(activation));
            global::App.Holder120.Invoke(details, global::App.SingletonHolder0193.Invoke(activation));
            // Each of the seven caller strings goes through EncodeValue, so a null detail is
            // stored as the encoded form of an empty string.
            global::App.ValueHolder005.Invoke(details, EncodeValue(detail1));
            global::App.RegistrationFieldSetter.Invoke(details, EncodeValue(detail2));
            global::App.SingletonHolder412.Invoke(details, EncodeValue(detail3));
            global::App.ConstantHolder97.Invoke(details, EncodeValue(detail4));
            global::App.ProductActivationRequest productRequest = new global::App.ProductActivationRequest();
            global::App.RequestFieldSetter.Invoke(productRequest, EncodeValue(requestValue1));
            global::App.ProtectedSlotHolder117.Invoke(productRequest, EncodeValue(requestValue2));
            global::App.InstanceHolder73.Invoke(productRequest, EncodeValue(requestValue3));
            // The product request is attached only after its three fields are set.
            global::App.InstanceHolder543.Invoke(details, productRequest);
            global::App.IdentifierSetter.Invoke(details, global::App.SecurityHelper.GetSystemIdentifier());
            // Each of the two timestamps comes from its own clock read and uses the same embedded
            // format string, so the two can differ if the clock ticks between the calls.
            global::System.DateTime now = global::App.InstanceHolder242.Call();
            global::App.Holder131.Invoke(details, global::App.ConstantHolder011.Call(ref now, global::App.EmbeddedStringReader.ReadString(21378)));
            now = global::App.InstanceHolder242.Call();
            global::App.StateHolder20.Invoke(details, global::App.ConstantHolder011.Call(ref now, global::App.EmbeddedStringReader.ReadString(21378)));
            global::App.DocumentHolder.Invoke(details, global::App.SingletonHolder77.Invoke(activation));
            string body = global::App.Mosaic2.Invoke(serializer, details);
            try
            {
                // Unlike FetchAsync, this path passes no flag and gets the response synchronously
                // through StaticHolder053.
                global::System.Net.Http.HttpResponseMessage response = global::App.StaticHolder053.Invoke(global::App.InstanceHolder1026.Invoke(global::App.ApiConfig.CreateHttpClient(), global::App.EmbeddedStringReader.ReadString(137069), global::App.Holder05.Call(body, global::App.SingletonHolder373.Call(), global::App.EmbeddedStringReader.ReadString(136140))));
                if (!global::App.SingletonHolder842.Invoke(response))
                {
                    throw global::App.Holder80.Call(global::App.SharedHolder5.Invoke(response));
                }
                string json = global::App.ResultHolder.Invoke(global::App.ReservedAnchor.Invoke(global::App.Valley2.Invoke(response)));
                return global::App.ApiConfig.Serializer.Deserialize<global::App.SignedRegistration>(json);
            }
            catch (global::System.Exception ex)
            {
                throw global::App.ApiConfig.WrapException(ex);
            }
        }
        /// <summary>
        /// Null input becomes "" first, so SanitizeText never receives null. For example,
        /// EncodeValue(null) equals Zephyr2.Invoke(ApiConfig.SanitizeText("")).
        /// </summary>
        internal static string EncodeValue(string value)
        {
            string text = value;
            if (value == null)
            {
                text = "";
            }
            return global::App.Zephyr2.Invoke(global::App.ApiConfig.SanitizeText(text));
        }
    }
}
