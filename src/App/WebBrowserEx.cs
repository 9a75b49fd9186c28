using System.Windows.Forms;

namespace App {
    internal sealed class ObservableWebBrowser : System.Windows.Forms.WebBrowser {
        private System.Windows.Forms.AxHost.ConnectionPointCookie m_cookie;
        private EventSink m_content;
        private ResultEventHandler navigateError;
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void CreateSink() {
            base.CreateSink();

            // Create an instance of an external .NET object which handles
            // events for the ActiveX control referred to as the WebBrowser
            // control.
            m_content = new EventSink(this);

            // Map an external object's events to their event handlers
            // on the WebBrowser control.
            this.m_cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ActiveXInstance, m_content
                , typeof(Talnelia.Bluebeam.IWebBrowserEvents2));
        }
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void DetachSink() {
            if (m_cookie != null) {
                m_cookie.Disconnect();
                m_cookie = null;
            }

            // Call the base class detach method
            base.DetachSink();
        }
        // Create a public event handler that raises the NavigateError event,
        // a protected method that raises the event, and a private class that
        // implements the event handler and calls the protected method
        public event ResultEventHandler NavigateError3 {
            add {
                navigateError += value;
            }
            remove {
                navigateError -= value;
            }
        }
        protected void OnNavigateError(ItemChangedEventArgs e) {
            ResultEventHandler handler = navigateError;

            if (handler != null)
                handler(this, e);
        }
        private sealed class EventSink : System.Runtime.InteropServices.StandardOleMarshalObject, Talnelia.Bluebeam.IWebBrowserEvents2 {
            private ObservableWebBrowser browser;
            public EventSink(ObservableWebBrowser browser) {
                this.browser = browser;
            }
            public void NavigateError(object pDisp, ref object url, ref object frame, ref object statusCode, ref bool cancel) {
                ItemChangedEventArgs e = new ItemChangedEventArgs((string)url, (string)frame, (int)statusCode, cancel);
                browser.OnNavigateError(e);
                cancel = e.Enabled;
            }
        }
    }
}
