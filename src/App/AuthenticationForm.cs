/*
 * Shows a sign-in page in an embedded browser and captures the authorization code sent back to a
 * redirect address. The constructor builds the authorize address, with a fresh random state value,
 * and keeps it in the browser's Tag; loading the form navigates there and starts a timeout. Every
 * navigation, navigation error and, under Mono, a direct web request passes its address to
 * TryHandleRedirect, which accepts only addresses under the redirect prefix whose state matches.
 * The constructor also writes one current-user registry value per feature name, keyed by this
 * process's file name, unless that name is excluded.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace App
{
    sealed partial class AuthenticationForm : Form
    {
        /// <summary>
        /// Stays null until TryHandleRedirect accepts a redirect; callers read it after the dialog
        /// closes, and a timeout or failed request leaves it null.
        /// </summary>
        public string AuthenticationCode
        {
            get
            {
                return authenticationCode;
            }
            private set
            {
                authenticationCode = value;
            }
        }

        public AuthenticationForm(string clientId, string redirectUri, string scope, string authorizeUrl, int timeoutSeconds = 120)
        {
            InitializeComponent();
            this.redirectUri = redirectUri.ToLower();
            browser = new EventWebBrowser
            {
                Dock = (DockStyle)EmbeddedDataReader.ReadInt32(56100)
            };
            Controls.Add(browser);
            Load += OnFormLoad;
            // Both handlers, defined in the Designer part, end in TryHandleRedirect, so a redirect
            // is caught whether the browser reports it as a normal navigation or as an error.
            browser.NavigateError2 += new StatusChangedHandler(OnBrowserNavigateError);
            browser.Navigated += OnBrowserNavigated;
            timeoutTimer = new Timer
            {
                Interval = timeoutSeconds * EmbeddedDataReader.ReadInt32(56104)
            };
            timeoutTimer.Tick += OnTimeoutTick;
            // A new GUID per form; a redirect whose state parameter differs is rejected with an
            // exception.
            StateString = Guid.NewGuid().ToString();
            // The parameter, not the lowercased field, is URL-encoded here, so the server receives
            // the redirect address in its original case.
            browser.Tag = new StringBuilder()
                .Append(authorizeUrl)
                .Append(EmbeddedStringReader.ReadString(142127))
                .Append(EmbeddedStringReader.ReadString(142160))
                .Append(string.Format(EmbeddedStringReader.ReadString(142199), StateString))
                .Append(string.Format(EmbeddedStringReader.ReadString(142214), scope))
                .Append(string.Format(EmbeddedStringReader.ReadString(142229), clientId))
                .Append(string.Format(EmbeddedStringReader.ReadString(142252), HttpUtility.UrlEncode(redirectUri)))
                .ToString();

            // The bare executable name, for example "App.exe", is the value name for every
            // registry entry below.
            string processFileName = Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName);
            string[] excludedProcesses = new string[EmbeddedDataReader.ReadInt32(56108)];
            excludedProcesses[EmbeddedDataReader.ReadInt32(56112)] = EmbeddedStringReader.ReadString(142281);
            excludedProcesses[EmbeddedDataReader.ReadInt32(56116)] = EmbeddedStringReader.ReadString(142302);
            // A match returns before any registry write, but the browser, timer and Tag are
            // already set up, so the form still works.
            if (excludedProcesses.Contains(processFileName.ToLower()))
            {
                return;
            }
            SetRegistryValue(EmbeddedStringReader.ReadString(142327), processFileName, (uint)EmbeddedDataReader.ReadInt32(56120));
            SetRegistryValue(EmbeddedStringReader.ReadString(142378), processFileName, (uint)EmbeddedDataReader.ReadInt32(56124));
            SetRegistryValue(EmbeddedStringReader.ReadString(142437), processFileName, (uint)EmbeddedDataReader.ReadInt32(56128));
            SetRegistryValue(EmbeddedStringReader.ReadString(142518), processFileName, (uint)EmbeddedDataReader.ReadInt32(56132));
            SetRegistryValue(EmbeddedStringReader.ReadString(142589), processFileName, (uint)EmbeddedDataReader.ReadInt32(56136));
            SetRegistryValue(EmbeddedStringReader.ReadString(142626), processFileName, (uint)EmbeddedDataReader.ReadInt32(56140));
            SetRegistryValue(EmbeddedStringReader.ReadString(142669), processFileName, (uint)EmbeddedDataReader.ReadInt32(56144));
            SetRegistryValue(EmbeddedStringReader.ReadString(142746), processFileName, (uint)EmbeddedDataReader.ReadInt32(56148));
            SetRegistryValue(EmbeddedStringReader.ReadString(142815), processFileName, (uint)EmbeddedDataReader.ReadInt32(56152));
            SetRegistryValue(EmbeddedStringReader.ReadString(142874), processFileName, (uint)EmbeddedDataReader.ReadInt32(56156));
            SetRegistryValue(EmbeddedStringReader.ReadString(142923), processFileName, (uint)EmbeddedDataReader.ReadInt32(56160));
            SetRegistryValue(EmbeddedStringReader.ReadString(142972), processFileName, (uint)EmbeddedDataReader.ReadInt32(56164));
            SetRegistryValue(EmbeddedStringReader.ReadString(143039), processFileName, (uint)EmbeddedDataReader.ReadInt32(56168));
            SetRegistryValue(EmbeddedStringReader.ReadString(143096), processFileName, (uint)EmbeddedDataReader.ReadInt32(56172));
            SetRegistryValue(EmbeddedStringReader.ReadString(143139), processFileName, (uint)EmbeddedDataReader.ReadInt32(56176));
            SetRegistryValue(EmbeddedStringReader.ReadString(143198), processFileName, (uint)EmbeddedDataReader.ReadInt32(56180));
            SetRegistryValue(EmbeddedStringReader.ReadString(143245), processFileName, (uint)EmbeddedDataReader.ReadInt32(56184));
            SetRegistryValue(EmbeddedStringReader.ReadString(143304), processFileName, (uint)EmbeddedDataReader.ReadInt32(56188));
            SetRegistryValue(EmbeddedStringReader.ReadString(143359), processFileName, (uint)EmbeddedDataReader.ReadInt32(56192));
            SetRegistryValue(EmbeddedStringReader.ReadString(143418), processFileName, (uint)EmbeddedDataReader.ReadInt32(56196));
            SetRegistryValue(EmbeddedStringReader.ReadString(143473), processFileName, (uint)EmbeddedDataReader.ReadInt32(56200));
            SetRegistryValue(EmbeddedStringReader.ReadString(143522), processFileName, (uint)EmbeddedDataReader.ReadInt32(56204));
            SetRegistryValue(EmbeddedStringReader.ReadString(143557), processFileName, (uint)EmbeddedDataReader.ReadInt32(56208));
            SetRegistryValue(EmbeddedStringReader.ReadString(143612), processFileName, (uint)EmbeddedDataReader.ReadInt32(56212));
        }

        /// <summary>
        /// Navigation and the countdown start at load rather than in the constructor, so the
        /// timeout covers only the time the form is shown.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            browser.Navigate(browser.Tag.ToString());
            timeoutTimer.Start();
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Mono's browser shows no page: request the sign-in address here and hand its redirect to the navigation's code.
                BeginInvoke(new MethodInvoker(() =>
                {
                    var request = (HttpWebRequest)WebRequest.Create(browser.Tag.ToString());
                    // With redirects off, the first response's Location header can be read instead
                    // of followed.
                    request.AllowAutoRedirect = false;
                    try
                    {
                        using (var response = (HttpWebResponse)request.GetResponse())
                        {
                            // Without a Location header the request's own address is passed on
                            // instead.
                            TryHandleRedirect(new Uri(response.Headers[HttpResponseHeader.Location] ?? request.RequestUri.ToString()));
                        }
                    }
                    catch (WebException)
                    {
                        // GetResponse throws WebException for error status codes, so the form
                        // closes with no code captured.
                        Close();
                    }
                }));
            }
        }

        /// <summary>
        /// The returned flag tells the navigate-error handler whether to go on to its status-code
        /// check.
        /// </summary>
        private bool TryHandleRedirect(Uri uri)
        {
            if (!uri.ToString().ToLower().StartsWith(redirectUri))
            {
                return EmbeddedDataReader.ReadInt32(56048) != 0;
            }
            NameValueCollection query = HttpUtility.ParseQueryString(uri.Query);
            // string.Equals is ordinal; a missing state parameter yields null, which never equals
            // the GUID string, so it throws too.
            if (!string.Equals(StateString, query[EmbeddedStringReader.ReadString(85396)]))
            {
                // The message includes the whole received query and the expected state.
                throw new InvalidOperationException(string.Format(EmbeddedStringReader.ReadString(141733), query, StateString));
            }
            // Null if the redirect carries no such parameter.
            AuthenticationCode = query[EmbeddedStringReader.ReadString(141901)];
            // For a form shown with ShowDialog, assigning any result other than None closes it.
            DialogResult = (DialogResult)EmbeddedDataReader.ReadInt32(56052);
            return EmbeddedDataReader.ReadInt32(56056) != 0;
        }

        private void OnTimeoutTick(object sender, EventArgs e)
        {
            // Closes without setting AuthenticationCode, so callers see null.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null-conditional call covers the Designer leaving components null; the
                // browser is disposed by base.Dispose as a child control.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
