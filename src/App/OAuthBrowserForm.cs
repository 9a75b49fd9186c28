using System;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// The Procore sign-in: shows the authorization page of the Procore server in the sign-in browser form
    /// (AuthenticationForm) and hands back the authorization code the redirect carries.
    /// </summary>
    internal sealed class OAuthBrowserForm : IDisposable
    {
        private readonly AuthenticationForm form;

        public OAuthBrowserForm(string clientId, string callbackUrl, string baseAddress, int timeoutSeconds)
        {
            form = new AuthenticationForm(clientId, callbackUrl, "", baseAddress.TrimEnd('/'), timeoutSeconds);
        }

        public string AuthorizationCode
        {
            get { return form.AuthenticationCode; }
        }

        public DialogResult ShowDialog()
        {
            return form.ShowDialog();
        }

        public void Dispose()
        {
            form.Dispose();
        }
    }
}
