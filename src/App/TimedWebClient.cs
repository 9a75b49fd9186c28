/*
 * Wraps WebClient so each HTTP request gets a timeout derived from a seconds setting, both its
 * default and its scale factor read through EmbeddedDataReader.
 */
namespace App {
    internal sealed class TimedWebClient : global::System.Net.WebClient
    {
        private int timeoutSeconds;
        public TimedWebClient()
        {
            // The default comes from embedded data, and callers may replace it through the
            // property before issuing requests.
            TimeoutSeconds = EmbeddedDataReader.ReadInt32(73612);
        }

        public int TimeoutSeconds
        {
            get
            {
                return timeoutSeconds;
            }
            set
            {
                timeoutSeconds = value;
            }
        }

        protected override global::System.Net.WebRequest GetWebRequest(global::System.Uri address)
        {
            global::System.Net.WebRequest request = base.GetWebRequest(address);
            // Only HttpWebRequest instances get the timeout; other request types are returned
            // unchanged. HttpWebRequest.Timeout is in milliseconds, so the seconds value is scaled
            // by a factor.
            if ((request as global::System.Net.HttpWebRequest) != null)
            {
                ((global::System.Net.HttpWebRequest)request).Timeout = TimeoutSeconds * EmbeddedDataReader.ReadInt32(73608);
            }
            return request;
        }
    }
}
