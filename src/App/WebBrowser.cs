using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Talnelia.Bluebeam;

namespace App
{
    internal sealed class EventWebBrowser : WebBrowser
    {
        private AxHost.ConnectionPointCookie cookie;
        private WebBrowserEventSink events;
        public event StatusChangedHandler NavigateError2;

        public EventWebBrowser() : base()
        {
        }

        /// <summary>
        /// Called only after the handle for the underlying control has been created
        /// </summary>
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void CreateSink()
        {
            // MAKE SURE TO CALL THE BASE or the webbrowser will not fire any events
            base.CreateSink();

            this.events = new WebBrowserEventSink(this);
            this.cookie = new AxHost.ConnectionPointCookie(this.ActiveXInstance, events, typeof(IWebBrowserEvents2));
        }

        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void DetachSink()
        {
            if (null != this.cookie)
            {
                this.cookie.Disconnect();
                this.cookie = null;
            }
            base.DetachSink();
        }

        #region API
        protected void OnNavigateError(NavigateErrorEventArgs e) 
        {
            StatusChangedHandler handler = this.NavigateError2;
            if (null != handler) 
            {
                handler(this, e);
            }
        }
        #endregion

        /// <summary>
        /// Implements the DWebBrowserEvents2 inteface as a private class of the EventWebBrowser host.  This makes certain that only EventWebBrowser has ready access to the implementation provided.
        /// </summary>
        private sealed class WebBrowserEventSink : StandardOleMarshalObject, IWebBrowserEvents2
        {
            private readonly EventWebBrowser host;

            public WebBrowserEventSink(EventWebBrowser host)
            {
                this.host = host;
            }

            public void NavigateError(object pDisp, ref object url, ref object frame, ref object statusCode, ref bool cancel)
            {
                NavigateErrorEventArgs e = new NavigateErrorEventArgs((string)url, (string)frame, (int)statusCode, cancel);
                this.host.OnNavigateError(e);
                cancel = e.Cancel;
            }
        }
    }

    /// <summary>
    /// Event Args as passed to the host
    /// </summary>
    internal sealed class NavigateErrorEventArgs : EventArgs
    {
        private string url;
        private string frame;
        private int statusCode;
        private bool cancel;

        public NavigateErrorEventArgs(string url, string frame, int statusCode, bool cancel)
        {
            this.url = url;
            this.frame = frame;
            this.statusCode = statusCode;
            this.cancel = cancel;
        }

        public string Url
        {
            get { return this.url; }
            set { this.url = value; }
        }

        public string Frame
        {
            get { return this.frame; }
            set { this.frame = value; }
        }

        public int StatusCode
        {
            get { return this.statusCode; }
            set { this.statusCode = value; }
        }

        public bool Cancel
        {
            get { return this.cancel; }
            set { this.cancel = value; }
        }
    }
}

namespace App
{
    /// <summary>Handles a browser's failed navigation.</summary>
    internal delegate void StatusChangedHandler(object sender, NavigateErrorEventArgs e);

    /// <summary>Handles a failed navigation of the extended browser.</summary>
    internal delegate void NavigateErrorEventHandler(object sender, NavigateErrorEventArgs2 e);
}
