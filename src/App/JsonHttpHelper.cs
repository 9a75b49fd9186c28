/*
 * Calls the same API as AsyncRequestHelper through ApiConfig. FetchDocument looks up a LicenseInfo
 * by key. SendWithFallback turns a LicenseInfo and a key into an Activation and posts it.
 * SubmitReport posts a MachineActivationInfo and reads no reply body. SendWithFallback reports its
 * outcome through its return value: CurrentName.Name when the reply deserializes and passes a
 * check, otherwise the raw reply text. ReadSystemIdentifier and ReadHostName collect machine
 * details for the Activation, and each catches any exception and returns a substitute value.
 * Transport failures in every sending method are rethrown through ApiConfig.WrapException.
 */
namespace App
{
    static class JsonHttpHelper
    {
        public static global::App.LicenseInfo FetchDocument(string key)
        {
            try
            {
                // No serialized body is sent here; the key is combined with an embedded string to
                // form the request argument.
                global::System.Net.Http.HttpResponseMessage response = global::App.StaticHolder053.Invoke(global::App.CobaltTwoHolder.Invoke(global::App.ApiConfig.CreateHttpClient(), global::App.Aurora.Call(global::App.EmbeddedStringReader.ReadString(136715), key)));
                if (!global::App.SingletonHolder842.Invoke(response))
                {
                    throw global::App.Holder80.Call(global::App.SharedHolder5.Invoke(response));
                }
                string json = global::App.ResultHolder.Invoke(global::App.ReservedAnchor.Invoke(global::App.Valley2.Invoke(response)));
                return global::App.ApiConfig.Serializer.Deserialize<global::App.LicenseInfo>(json);
            }
            catch (global::System.Exception ex)
            {
                throw global::App.ApiConfig.WrapException(ex);
            }
        }
        public static string SendWithFallback(global::App.LicenseInfo license, string key, out global::App.SignedActivation signedActivation)
        {
            global::System.Web.Script.Serialization.JavaScriptSerializer serializer = global::App.ApiConfig.Serializer;
            global::App.Activation activation = new global::App.Activation();
            // The first two activation fields both come from the license's data object, read once
            // per field.
            global::App.PloverHolder.Invoke(activation, global::App.InstanceHolder0094.Invoke(global::App.LicenseDataHolder.Invoke(license)));
            global::App.ActivationFieldSetter.Invoke(activation, global::App.Pebble2.Invoke(global::App.LicenseDataHolder.Invoke(license)));
            global::App.SingletonHolder1005.Invoke(activation, global::App.SecurityHelper.GetMachineId());
            // This combined value joins three parts through an embedded format string. Each part
            // goes through CodecHolder with a char array that CharArrayFactory builds from its own
            // embedded integer. The host name and system identifier come from the helper methods
            // at the end of this class.
            global::App.InstanceHolder713.Invoke(activation, global::App.Slot6.Call(global::App.EmbeddedStringReader.ReadString(136758), global::App.CodecHolder.Invoke(global::App.ConstantHolder66.Call(), global::App.CharArrayFactory.CreateArray(global::App.EmbeddedDataReader.ReadInt32(54408))), global::App.CodecHolder.Invoke(ReadHostName(), global::App.CharArrayFactory.CreateArray(global::App.EmbeddedDataReader.ReadInt32(54412))), global::App.CodecHolder.Invoke(ReadSystemIdentifier(), global::App.CharArrayFactory.CreateArray(global::App.EmbeddedDataReader.ReadInt32(54416)))));
            global::System.DateTime now = global::App.InstanceHolder242.Call();
            global::App.FixedAnchor.Invoke(activation, global::App.ConstantHolder011.Call(ref now, global::App.EmbeddedStringReader.ReadString(21378)));
            global::App.Holder71.Invoke(activation, key);
            string body = global::App.Mosaic2.Invoke(serializer, activation);
            // The out parameter is set before the try block, so it has a value even when the send
            // throws.
            signedActivation = null;
            try
            {
                // The response status is not checked here, so a failed request still has its body
                // read and handed to the parse attempt below.
                global::System.Net.Http.HttpResponseMessage response = global::App.StaticHolder053.Invoke(global::App.InstanceHolder1026.Invoke(global::App.ApiConfig.CreateHttpClient(), global::App.EmbeddedStringReader.ReadString(136789), global::App.Holder05.Call(body, global::App.SingletonHolder373.Call(), global::App.EmbeddedStringReader.ReadString(136140))));
                string responseText = global::App.ResultHolder.Invoke(global::App.ReservedAnchor.Invoke(global::App.Valley2.Invoke(response)));
                try
                {
                    // The out parameter keeps this deserialized object even if the check below
                    // rejects it.
                    signedActivation = global::App.ApiConfig.Serializer.Deserialize<global::App.SignedActivation>(responseText);
                    if (global::App.StringValidator.Call(global::App.ProtectedSlotHolder112.Invoke(signedActivation)))
                    {
                        // This throw is caught by the inner catch, so a rejected reply ends in the
                        // raw-text return rather than in WrapException.
                        throw global::App.Holder80.Call(global::App.EmbeddedStringReader.ReadString(136818));
                    }
                    return global::App.CurrentName.Name;
                }
                catch (global::System.Exception)
                {
                    // If parsing or the check fails, the raw reply text is returned; only when
                    // that text is null is SharedHolder5's value for the response used instead.
                    // Exceptions from reading the body happen outside this inner try and go to the
                    // outer catch.
                    return responseText ?? global::App.SharedHolder5.Invoke(response);
                }
            }
            catch (global::System.Exception ex)
            {
                throw global::App.ApiConfig.WrapException(ex);
            }
        }
        public static void SubmitReport(global::App.Activation activation)
        {
            global::System.Web.Script.Serialization.JavaScriptSerializer serializer = global::App.ApiConfig.Serializer;
            global::App.MachineActivationInfo info = new global::App.MachineActivationInfo();
            global::App.ConstantHolder52.Invoke(info, global::App.ActivationReader.Invoke(activation));
            global::App.QueueHolder.Invoke(info, global::App.SingletonHolder0193.Invoke(activation));
            global::App.Holder1022.Invoke(info, global::App.DualSlotHolder106.Invoke(activation));
            string body = global::App.Mosaic2.Invoke(serializer, info);
            try
            {
                // Only the response check matters here: on success the method returns without
                // reading the body.
                global::System.Net.Http.HttpResponseMessage response = global::App.StaticHolder053.Invoke(global::App.InstanceHolder1026.Invoke(global::App.ApiConfig.CreateHttpClient(), global::App.EmbeddedStringReader.ReadString(136883), global::App.Holder05.Call(body, global::App.SingletonHolder373.Call(), global::App.EmbeddedStringReader.ReadString(136140))));
                if (!global::App.SingletonHolder842.Invoke(response))
                {
                    throw global::App.Holder80.Call(global::App.SharedHolder5.Invoke(response));
                }
            }
            catch (global::System.Exception ex)
            {
                throw global::App.ApiConfig.WrapException(ex);
            }
        }
        internal static string ReadSystemIdentifier()
        {
            try
            {
                // A System.Management query built from an embedded string returns an enumerator
                // over the result set.
                global::System.Management.ManagementObjectCollection.ManagementObjectEnumerator enumerator = global::App.SingletonHolder294.Invoke(global::App.SearchHolder.Call(global::App.StaticHolder106.Call(global::App.EmbeddedStringReader.ReadString(136924))));
                try
                {
                    // The loop returns on its first item, so at most one result is read. Two of
                    // its properties are formatted into one string with an embedded format string.
                    while (global::App.MissingLink.Invoke(enumerator))
                    {
                        global::System.Management.ManagementBaseObject item = global::App.Xenon.Invoke(enumerator);
                        return global::App.Peak.Call(global::App.EmbeddedStringReader.ReadString(14099), global::App.Holder43.Invoke(global::App.PropertyHolder.Invoke(item, global::App.EmbeddedStringReader.ReadString(137023))), global::App.Holder43.Invoke(global::App.PropertyHolder.Invoke(item, global::App.EmbeddedStringReader.ReadString(63508))));
                    }
                }
                finally
                {
                    // The finally block disposes the enumerator whether the loop returns a value
                    // or throws.
                    if (enumerator != null)
                    {
                        global::App.ComponentDisposer.Invoke(enumerator);
                    }
                }
                // This line is reached only when the query returns no items, and the catch below
                // turns that case into the fallback value too.
                throw global::App.Holder80.Call(global::App.EmbeddedStringReader.ReadString(137038));
            }
            catch
            {
                // The bare catch covers failures in the query, the enumeration and the formatting
                // alike.
                return global::App.Holder43.Invoke(global::App.FallbackHolder.Call());
            }
        }
        internal static string ReadHostName()
        {
            try
            {
                // The host name is passed through CodecHolder with a char array built from its own
                // embedded integer.
                return global::App.CodecHolder.Invoke(global::App.HostHolder.Invoke(global::App.Slot91.Call()), global::App.CharArrayFactory.CreateArray(global::App.EmbeddedDataReader.ReadInt32(54420)));
            }
            catch
            {
                // Any failure in reading or encoding the host name yields this fixed embedded
                // string instead.
                return global::App.EmbeddedStringReader.ReadString(22807);
            }
        }
    }
}
