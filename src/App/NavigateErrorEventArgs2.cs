/*
 * Holds the details of a failed navigation (address, target frame and status code) plus a Cancel
 * flag. Every value has a setter, so the code that raises the event can read back whatever the
 * handlers changed.
 */
using System;

namespace App
{
    internal sealed class NavigateErrorEventArgs2 : EventArgs
    {
        private string url;
        private string frame;
        private int statusCode;
        private bool cancel;

        public NavigateErrorEventArgs2(string url, string frame, int statusCode, bool cancel)
        {
            this.url = url;
            this.frame = frame;
            this.statusCode = statusCode;
            this.cancel = cancel;
        }

        public string Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }

        public string Frame
        {
            get
            {
                return this.frame;
            }
            set
            {
                this.frame = value;
            }
        }

        public int StatusCode
        {
            get
            {
                return this.statusCode;
            }
            set
            {
                this.statusCode = value;
            }
        }

        /// <summary>
        /// Starts as the value passed to the constructor. The browser's event sink copies whatever
        /// the handlers leave here back into the control's ref cancel argument.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return this.cancel;
            }
            set
            {
                this.cancel = value;
            }
        }
    }
}
