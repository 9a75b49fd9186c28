/*
 * Extends the WinForms WebBrowser so that navigation-error callbacks from its ActiveX control are
 * raised as the managed NavigateError4 event. CreateSink connects a nested EventSink to the
 * ActiveX instance through a connection point. The control then calls NavigateError on that sink,
 * which raises the event through the owner. DetachSink disconnects the connection point before the
 * base teardown.
 */
using Talnelia.Bluebeam;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App
{
    internal sealed class ExtendedWebBrowser : WebBrowser
    {
        private AxHost.ConnectionPointCookie connectionPointCookie;
        private EventSink eventSink;

        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void CreateSink()
        {
            base.CreateSink();
            this.eventSink = new EventSink(this);
            this.connectionPointCookie = new AxHost.ConnectionPointCookie((object)this.ActiveXInstance, (object)this.eventSink, typeof(IWebBrowserEvents2));
        }

        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void DetachSink()
        {
            if (this.connectionPointCookie != null)
            {
                this.connectionPointCookie.Disconnect();
                this.connectionPointCookie = (AxHost.ConnectionPointCookie)null;
            }
            base.DetachSink();
        }

        public event NavigateErrorEventHandler NavigateError4;

        protected void OnNavigateError(NavigateErrorEventArgs2 e)
        {
            // The delegate is copied to a local first, so a handler that unsubscribes between the
            // null check and the call cannot cause a null invocation.
            NavigateErrorEventHandler eventHandler = this.NavigateError4;
            if (eventHandler == null)
                return;
            eventHandler((object)this, e);
        }

        private sealed class EventSink : StandardOleMarshalObject, IWebBrowserEvents2
        {
            private readonly ExtendedWebBrowser owner;

            public EventSink(ExtendedWebBrowser owner)
            {
                this.owner = owner;
            }

            public void NavigateError(object pDisp, ref object url, ref object frame, ref object statusCode, ref bool cancel)
            {
                // The arguments arrive as boxed objects, and the casts assume url and frame hold
                // strings and statusCode holds an int.
                NavigateErrorEventArgs2 e = new NavigateErrorEventArgs2((string)url, (string)frame, (int)statusCode, cancel);
                this.owner.OnNavigateError(e);
                // Writing through the ref parameter passes the handler's decision back to the
                // control.
                cancel = e.Cancel;
            }
        }
    }
}
