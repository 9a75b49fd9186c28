namespace App {
    using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Web;
using System.Dynamic;
using System.Runtime.InteropServices;
using Talnelia.Bluebeam;
using System.IO;
using Microsoft.Win32;
    internal sealed class AuthenticationForm2 : Form {
        private string _AuthenticationCode;
        private string _targetUrlRoot;
        private string _signInUrl;
        private ObservableWebBrowser webControl;
        private Timer _ticker;
        private IContainer components;

        // Browser feature settings written for the current process: feature name and value.
        private static readonly KeyValuePair<string, uint>[] BrowserFeatures = new KeyValuePair<string, uint>[] {
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0),
            new KeyValuePair<string, uint>("", 0)
        };


        /// <summary>
        /// Constructs an AuthenticaitonForm that allows a user to connect with an Autodesk account for a specific scope.
        /// </summary>
        /// <param name="clientId">Client ID of Forge app to login as.</param>
        /// <param name="scope">Scope to request authentication for (e.g. "data:read data:write" or "data:read").</param>
        /// <param name="redirectUri">The redirct URL for the Forge app.</param>
        /// <param name="timeoutSeconds">After this number of seconds have passed the form will automatically close.  Optional, default is 120.</param>
        public AuthenticationForm2(string clientId, string scope, string redirectUri, int timeoutSeconds = 120) {
            InitializeComponent();
            _targetUrlRoot = redirectUri.ToLower();

            webControl = new ObservableWebBrowser();
            webControl.Dock = DockStyle.Fill;
            this.Controls.Add(webControl);

            // Hook into events of form and web control
            this.Load += this.AuthenticationForm_Load;
            this.webControl.NavigateError3 += WebControl_NavigateError;
            this.webControl.Navigated += WebControl_Navigated;

            // Set up auto-closing timer
            _ticker = new Timer();
            _ticker.Interval = timeoutSeconds * 1000;  // Milliseconds
            _ticker.Tick += ticker_timeout;

            string requestUri = "";
            requestUri += HttpHelper.ForgeBaseAddress.TrimEnd('/') + "/authentication/v1/authorize";
            requestUri += "?response_type=code";
            requestUri += "&client_id=" + clientId;
            requestUri += "&redirect_uri=" + Uri.EscapeUriString(redirectUri);
            requestUri += "&scope=" + Uri.EscapeUriString(scope);

            this.webControl.Navigate(_signInUrl = requestUri);

            string processName = Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName);
            string[] skippedProcesses = new string[] { "", "" };
            if (skippedProcesses.Contains(processName.ToLower())) {
                return;
            }
            foreach (KeyValuePair<string, uint> feature in BrowserFeatures) {
                SetRegistryValue(feature.Key, processName, feature.Value);
            }
        }


        /// <summary>
        /// Gets the Forge authentication code upon successful connection.
        /// </summary>
        /// <value>The string value of the authentication token.</value>
        public string AuthenticationCode {
            get {
                return _AuthenticationCode;
            }
            private set {
                _AuthenticationCode = value;
            }
        }


        /// <summary>
        /// Navigates the web control to its current address again and starts the auto-closing timer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AuthenticationForm_Load(object sender, EventArgs e) {
            if (this.webControl.Url == null) {
                // The browser cannot navigate (Mono): request the sign-in address and hand its redirect over.
                var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(_signInUrl);
                request.AllowAutoRedirect = false;
                try {
                    using (var response = request.GetResponse()) {
                        string location = response.Headers["Location"];
                        if (location != null)
                            Navigate(new Uri(location));
                        else
                            this.Close();
                    }
                } catch (System.Net.WebException) {
                    this.Close();
                }
                return;
            }
            this.webControl.Navigate(this.webControl.Url.ToString());
            _ticker.Start();
        }

        private void WebControl_NavigateError(object sender, ItemChangedEventArgs e) {
            if (Navigate(new Uri(e.Name))) {
                int[] failureCodes = new int[] { 0 };
                if (failureCodes.Contains(e.Code)) {
                    throw new Exception(String.Format("", Environment.NewLine, (object)e.Code, e.Name));
                }
            }
        }

        private void WebControl_Navigated(object sender, WebBrowserNavigatedEventArgs e) {
            Navigate(e.Url);
        }

        /// <summary>
        /// Closes the form once the timeout has passed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ticker_timeout(object sender, EventArgs e) {
            this.Close();
        }


        /// <summary>
        /// Takes the access token from the URL when it is the redirect target.
        /// </summary>
        /// <param name="url"></param>
        /// <returns>'True' if URL indicates failure, 'False' otherwise.</returns>
        private bool Navigate(Uri url) {

            if (url.ToString().ToLower().StartsWith(_targetUrlRoot)) {
                // Are there query parameters?
                NameValueCollection queryParams = HttpUtility.ParseQueryString(url.Query);
                string accessToken = queryParams["code"];
                this.AuthenticationCode = accessToken;
                this.DialogResult = DialogResult.OK;
                return false;
            }
            return true;
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
                if (_ticker != null)
                    _ticker.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(768, 700);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Forge Authenticator";
            Text = "Autodesk BIM 360 - Forge Authentication";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }
        internal static void SetRegistryValue(string featureName, string processName, uint value) {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("" + featureName, RegistryKeyPermissionCheck.ReadWriteSubTree)) {
                key.SetValue(processName, (object)value, RegistryValueKind.DWord);
            }
        }
    }
}
