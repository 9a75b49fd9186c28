/*
 * A WebClient that sets a timeout on each request it builds, fixed once in the constructor as the
 * given value times an integer read from embedded data.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace App
{
    internal sealed class TimeoutWebClient : System.Net.WebClient
    {
        private int scaledTimeout;

        public TimeoutWebClient(int timeout)
        {
            scaledTimeout = timeout * EmbeddedDataReader.ReadInt32(72248);
        }

        protected override System.Net.WebRequest GetWebRequest(System.Uri address)
        {
            System.Net.WebRequest request =
                base.GetWebRequest(address);
            // Requests that fail this check are returned without a timeout change.
            if (HttpWebRequestTryCaster.TryCast(request) != null)
            {
                Slot34.SetTimeout(
                    HttpWebRequestCaster.Cast(request), scaledTimeout);
            }

            return request;
        }
    }
}
