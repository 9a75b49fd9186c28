using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace App
{
    partial class AuthenticationForm
    {
        private EventWebBrowser browser;
        private string authenticationCode;
        private string redirectUri;
        private System.ComponentModel.IContainer components = null;
        private Timer timeoutTimer;
        private string stateString;

        private string StateString
        {
            get
            {
                return stateString;
            }
            set
            {
                stateString = value;
            }
        }

        private void OnBrowserNavigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            TryHandleRedirect(e.Url);
        }

        private void OnBrowserNavigateError(object sender, NavigateErrorEventArgs e)
        {
            if (!TryHandleRedirect(new Uri(e.Url)))
            {
                int[] fatalStatusCodes = new int[EmbeddedDataReader.ReadInt32(56036)];
                fatalStatusCodes[EmbeddedDataReader.ReadInt32(56040)] = EmbeddedDataReader.ReadInt32(56044);
                if (fatalStatusCodes.Contains(e.StatusCode))
                {
                    throw new InvalidOperationException(string.Format(EmbeddedStringReader.ReadString(141674), Environment.NewLine, e.StatusCode, e.Url));
                }
            }
        }

        internal static void SetRegistryValue(string featureName, string valueName, uint value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(string.Format(EmbeddedStringReader.ReadString(142012), featureName), (RegistryKeyPermissionCheck)EmbeddedDataReader.ReadInt32(56092)))
            {
                key.SetValue(valueName, value, (RegistryValueKind)EmbeddedDataReader.ReadInt32(56096));
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(56060), EmbeddedDataReader.ReadSingle(56064));
            AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(56068);
            ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(56072), EmbeddedDataReader.ReadInt32(56076));
            FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedDataReader.ReadInt32(56080);
            Name = EmbeddedStringReader.ReadString(141910);
            StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedDataReader.ReadInt32(56084);
            Text = EmbeddedStringReader.ReadString(141953);
            ResumeLayout(EmbeddedDataReader.ReadInt32(56088) != 0);
        }
    }
}
